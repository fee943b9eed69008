# The tests' SMTP server: Debian's aiosmtpd on a free port, offering AUTH without TLS; it prints
# the port, then each login and each message that it gets.
import socket, time
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Debugging
from aiosmtpd.smtp import AuthResult

def authenticate(server, session, envelope, mechanism, auth_data):
    print("LOGIN", auth_data.login.decode(), auth_data.password.decode())
    return AuthResult(success=True)

free = socket.socket()
free.bind(("localhost", 0))
port = free.getsockname()[1]
free.close()
Controller(Debugging(), hostname="localhost", port=port, authenticator=authenticate, auth_require_tls=False).start()
print(port)
time.sleep(600)
