#!/usr/bin/env bash
# Local mail servers for trying and testing Receive and Reply, on 127.0.0.1 only:
# dovecot (POP3) serves DIR/Maildir, and aiosmtpd (SMTP) delivers every mail it takes into the
# same Maildir, so a reply sent by the program can be fetched again.
#   mailserver.sh start DIR POP3_PORT SMTP_PORT USER PASSWORD
#   mailserver.sh deliver DIR FILE      puts one mail file into the mailbox
#   mailserver.sh stop DIR
set -e
cmd=$1 dir=$2
case "$cmd" in
start)
	pop3_port=$3 smtp_port=$4 user=$5 password=$6
	mkdir -p "$dir/Maildir/new" "$dir/Maildir/cur" "$dir/Maildir/tmp" "$dir/run" "$dir/state"
	dir=$(cd "$dir" && pwd)
	# Mail is read and written as nobody, so the folder must be searchable and the Maildir its own.
	chmod 755 "$dir"
	chown -R nobody:nogroup "$dir/Maildir"
	echo "$user:{PLAIN}$password" > "$dir/users"
	chmod 644 "$dir/users"
	cat > "$dir/dovecot.conf" <<CONF
base_dir = $dir/run
state_dir = $dir/state
log_path = $dir/dovecot.log
protocols = pop3
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
mail_location = maildir:$dir/Maildir
pop3_uidl_format = %08Xu%08Xv
passdb {
  driver = passwd-file
  args = $dir/users
}
userdb {
  driver = static
  args = uid=nobody gid=nogroup home=$dir
}
service pop3-login {
  inet_listener pop3 {
    port = $pop3_port
  }
}
CONF
	/usr/sbin/dovecot -c "$dir/dovecot.conf"
	# Without -n aiosmtpd drops to nobody, like dovecot.
	/usr/bin/python3 -m aiosmtpd -l "127.0.0.1:$smtp_port" -c aiosmtpd.handlers.Mailbox "$dir/Maildir" > "$dir/smtp.log" 2>&1 &
	echo $! > "$dir/smtp.pid"
	for i in $(seq 50); do
		(exec 3<>"/dev/tcp/127.0.0.1/$pop3_port") 2>/dev/null && (exec 3<>"/dev/tcp/127.0.0.1/$smtp_port") 2>/dev/null && exit 0
		sleep 0.2
	done
	echo "mail servers did not start: see $dir/dovecot.log and $dir/smtp.log" >&2
	exit 1
	;;
deliver)
	name=$(date +%s).$$.$RANDOM.local
	cp "$3" "$dir/Maildir/tmp/$name"
	chown nobody:nogroup "$dir/Maildir/tmp/$name"
	mv "$dir/Maildir/tmp/$name" "$dir/Maildir/new/$name"
	;;
stop)
	[ -f "$dir/smtp.pid" ] && kill "$(cat "$dir/smtp.pid")" 2>/dev/null || true
	if [ -f "$dir/run/master.pid" ]; then
		pid=$(cat "$dir/run/master.pid")
		kill "$pid" 2>/dev/null || true
		# dovecot's master takes a few seconds to exit after SIGTERM.
		while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
	fi
	rm -f "$dir/smtp.pid"
	;;
*)
	echo "usage: $0 start DIR POP3_PORT SMTP_PORT USER PASSWORD | deliver DIR FILE | stop DIR" >&2
	exit 2
	;;
esac
